namespace BRARARIO.Games.AirHockey
{
    using System.Windows.Controls;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// The Left Hand Side paddle for the Glow Air Hockey game.
    /// </summary>
    public partial class LHSPaddle : UserControl, IDrawingBrush
    {
        /// <summary>
        /// Scale from physics world units to graphics units
        /// </summary>
        private const float WorldToGraphicsScale = 200f;

        /// <summary>
        /// Constructs the left hand side paddle
        /// </summary>
        public LHSPaddle()
        {
            this.InitializeComponent();
        }

        #region IDrawingBrush Members

        /// <summary>
        /// Update the UI
        /// </summary>
        /// <param name="position">Current position</param>
        public void Update(Vector2 position)
        {
            // Positions only take effect inside a Canvas, and they place the control's top-left
            // corner, where its negative margin centres the paddle; world X 1.5 becomes 300 pixels.
            Canvas.SetLeft(this, position.X * WorldToGraphicsScale);
            // Y uses the same scale as X, so aspect is preserved.
            Canvas.SetTop(this, position.Y * WorldToGraphicsScale);
        }
        #endregion
    }
}
