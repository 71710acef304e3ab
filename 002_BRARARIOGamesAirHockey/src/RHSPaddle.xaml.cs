/*
 * Places a paddle user control on its parent Canvas by scaling a game-space position to canvas
 * units.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Xna.Framework;

namespace BRARARIO.Games.AirHockey
{
    public partial class RHSPaddle : UserControl, IDrawingBrush
    {
        public RHSPaddle()
        {
            InitializeComponent();
        }

        public void Update(Vector2 position)
        {
            // Both axes scale by 200, so X = 0.5 sets Left to 100; this only moves the paddle if
            // its parent is a Canvas.
            Canvas.SetLeft(this, position.X * 200);
            Canvas.SetTop(this, position.Y * 200);
        }
    }
}
