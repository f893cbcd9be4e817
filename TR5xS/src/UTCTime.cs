/*
 * Holds one shared DateTime for the whole process.
 */
using System;

namespace TR5xS
{    
    class UTCTime
    {
        #region static Member
        /// <summary>
        /// Created once when the type is first used; GetInstance always returns this same object.
        /// </summary>
        static UTCTime utcTime = new UTCTime();

        public static UTCTime GetInstance()
        {
            return utcTime;
        }
        #endregion

        private DateTime _nowtime;      // set clock time pull down menu change or add

        /// <summary>
        /// Until something assigns it, this returns default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public DateTime startTime
        {
            get
            {
                return this._nowtime;
            }
            set
            {
                _nowtime = value;
            }
        }
    }
}
