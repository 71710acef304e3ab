/*
 * Moves a user control on its Canvas from a scaled Vector2 position and reads that position back.
 * A static helper clamps a circle's centre inside a bounded area whose right limit moves inward
 * while the circle overlaps a vertical band.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using BRARARIO.Games.AirHockey;
using Microsoft.Xna.Framework;

namespace BRARARIO.Games.AirHockey
{
    public partial class Puck : UserControl, IDrawingBrush
    {
        public Puck()
        {
            InitializeComponent();
        }

        #region IDrawingBrush Members

        void IDrawingBrush.Update(Vector2 position)
        {
            Vector2 newPos = position;
            // Positions are scaled by 200, so an X of 1.5 puts the left edge at 300 canvas units.
            Canvas.SetLeft(this, newPos.X * 200f);
            Canvas.SetTop(this, newPos.Y * 200f);
        }

        public Point GetPosition()
        {
            // After Update, these are 200 times the values it received, because the scaling is not
            // undone here.
            return new Point(Canvas.GetLeft(this), Canvas.GetTop(this));
        }

        #endregion

        private static Vector2 GetValidatedPosition(Vector2 pos, float circRadius)
        {
            float aX = pos.X;
            float aY = pos.Y;

            const float HomeMinHeight = 25f;
            const float HomeMaxHeight = 772f;
            const float HomeMinWidth  = 31.25f;

            const float GoalPointMinHeight = 243;
            const float GoalPointMaxHeight = 558;

            // Y is clamped first so that the band test below uses the clamped value.
            aY = Math.Max(aY, HomeMinHeight + circRadius);
            aY = Math.Min(aY, HomeMaxHeight - circRadius);
            aX = Math.Max(aX, HomeMinWidth + circRadius);
            
            // Radius 20 and Y 300 give a span of 280 to 320, which overlaps 243 to 558, so X is
            // capped at 396 instead of 428.75.
            if (aY + circRadius > GoalPointMinHeight && aY - circRadius < GoalPointMaxHeight)
                aX = Math.Min(aX, 416f - circRadius);
            else
                aX = Math.Min(aX, 448.75f - circRadius);

            return new Vector2(aX, aY);
        }
    }
}
