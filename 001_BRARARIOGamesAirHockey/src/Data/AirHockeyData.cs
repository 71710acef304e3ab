/*
 * Persists the game's data object (current game, install date, time played, settings) as
 * AirHockey.xml through the common Data helpers. Read falls back to a fresh object stamped with
 * the current UTC install date when loading fails or yields nothing; Save overwrites the file and
 * Delete removes it.
 */
using System;
using BRARARIO.Common;
using System.Windows;

namespace BRARARIO.Games.AirHockey.Data
{
    public class AirHockeyData
    {
        const string ISFileName = "AirHockey.xml";
        const bool UseEncryption = false;
        public AirHockeyData()
        {
            Settings = new AirHockeySettings();
        }

        /// <summary>
        /// Passing true marks a first run by setting InstallDate; false leaves it at its default.
        /// </summary>
        public AirHockeyData(bool createEmptyData)
            : this()
        {
            if (createEmptyData)
            {
                this.InstallDate = DateTime.UtcNow;
            }
        }

        public AirHockeyGame CurrentGame { get; set; }
        public DateTime InstallDate { get; set; }
        public TimeSpan TimePlayed { get; set; }
        public AirHockeySettings Settings { get; set; }

        /// <summary>
        /// Exceptions from reading are swallowed, so a missing or unreadable file still yields
        /// usable data.
        /// </summary>
        public static AirHockeyData Read()
        {
            AirHockeyData result = null;
            try
            {
                result = BRARARIO.Common.Data.ReadObject<AirHockeyData>(ISFileName, UseEncryption);
            }
            catch
            {
            }
            if (result == null)
            {
                result = new AirHockeyData(true);
            }
            return result;
        }

        public void Save()
        {
            BRARARIO.Common.Data.WriteObject(this, ISFileName, UseEncryption);
        }

        internal void Delete()
        {
            BRARARIO.Common.Data.Delete(ISFileName);
        }
    }
}
