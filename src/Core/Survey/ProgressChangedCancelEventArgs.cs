using System;

namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     Progress of a long job; a handler may ask the job to stop.
    /// </summary>
    internal class ProgressChangedCancelEventArgs : EventArgs
    {
        private readonly double m_ProgressPercentage;

        /// <summary>
        ///     Progress as a fraction from 0 to 1.
        /// </summary>
        public double ProgressPercentage
        {
            get { return m_ProgressPercentage; }
        }

        public bool IsCancelled { get; set; }

        public ProgressChangedCancelEventArgs(double progressPercentage)
        {
            m_ProgressPercentage = progressPercentage;
        }
    }

    internal delegate void ProgressChangedCancelEventHandler(object sender, ProgressChangedCancelEventArgs args);
}
