using Microsoft.Xna.Framework;
#if WINDOWS_PHONE
using MatterHackers.Xna.Silverlight;
using MatterHackers.Xna.Silverlight.Effects;
#endif
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Windows;

#if !WINDOWS_PHONE
using Microsoft.Xna.Framework.Media; 
#endif

namespace BRARARIO.Games.AirHockey
{
    public interface IDrawingBrush
    {
        void Update(Vector2 position);
    }
}
