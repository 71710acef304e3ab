/*
 * Keeps the user's sound and handedness preferences. Both default to true, and each setter raises
 * a change notification only when the value really changes.
 */
using SI.Common;
using System.Windows;

namespace BRARARIO.Games.AirHockey.Data
{
    public class AirHockeySettings : NotifyItem
    {
        bool _isSoundOn;
        bool _isRightHanded;
        public AirHockeySettings()
        {
            this._isSoundOn = true;
            this._isRightHanded = true;
        }

        public bool IsSoundOn
        {
            get { return _isSoundOn; }
            set
            {
                if (this._isSoundOn != value)
                {
                    this._isSoundOn = value;
                    SendPropertyChanged("IsSoundOn");
                }
            }
        }
        /// <summary>
        /// AirHockeyVM reads this at every request to decide which player is drawn on the left or
        /// right side of the table.
        /// </summary>
        public bool IsRightHanded
        {
            get { return _isRightHanded; }
            set
            {
                if (this._isRightHanded != value)
                {
                    this._isRightHanded = value;
                    SendPropertyChanged("IsRightHanded");
                }
            }
        }
        
    }
}
