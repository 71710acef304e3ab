using Microsoft.Xna.Framework;
#if WINDOWS_PHONE
using MatterHackers.Xna.Silverlight;
using MatterHackers.Xna.Silverlight.Effects;
#endif
using System.Windows;

namespace BRARARIO.Games.AirHockey
{
    public interface IDrawingBrush
    {
        void Update(Vector2 position);
    }
}
