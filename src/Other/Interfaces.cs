/*
 * Defines a contract for long-running work that is begun by StartProcess and reports its start,
 * progress and end through events.
 */
using System;

namespace BelneNor.Other
{
    public interface ILongProcessingObject
    {
        event LongProcessStarted ProcessingStarted;
        event LongProcessingProgressed ProcessingProgressed;
        /// <summary>
        /// These two events use plain EventHandler and carry no data beyond the sender.
        /// </summary>
        event EventHandler ProcessingEnded;
        event EventHandler CloseProgressUIRequested;

        void StartProcess();
    }

    public delegate void LongProcessStarted(object sender, LongProcessStartedEventArgs e);
    public delegate void LongProcessingProgressed(object sender, LongProcessingProgressEventArgs e);
}
