/*
 * Pairs a UI element with a physics body so the body's position can be pushed to the element once
 * per update; when the element does not implement IDrawingBrush, Update leaves it untouched.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xna.Framework;
using Box2D.XNA;

namespace BRARARIO.Games.AirHockey
{
    public class BodyVisual
    {
        FrameworkElement _visual;
        Body _body;

        public FrameworkElement Visual { get { return _visual; } }
        public Body Body { get { return _body; } }

        public BodyVisual(FrameworkElement visual, Body body)
        {
            _visual = visual;
            _body = body;
        }

        public void Update()
        {
            // The body's position is passed on as is, with no conversion of units or coordinates
            // at this point.
            if (this.Visual is IDrawingBrush)
            {
                (this.Visual as IDrawingBrush).Update(_body.Position);
            }
        }
    }
}
