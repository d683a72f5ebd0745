/*
 * Wraps a LinqToTwitter user stream, passes each non-empty payload to the processor and watches
 * for a dead connection. StartStream opens the stream and starts a 30-second timer.
 * StreamingCallback refreshes the last-event time under a lock on every callback. CheckAlive
 * compares that time with now, and after a minute or more of silence it stops the stream and
 * invokes the broken-stream callback. The same stop-and-callback path runs when the stream reports
 * a processing or API error.
 */
using System;
using System.Linq;
using LinqToTwitter;
using System.Timers;
using NLog;

namespace PelnoTro.SocialMedia.Twitter.Stream
{
    public class TwitterUserStream
    {
        #region Fields

        /// <summary>
        /// Timer period in milliseconds, so 30 seconds; combined with the one-minute threshold in
        /// CheckAlive, a silent stream is noticed between 60 and 90 seconds after its last event.
        /// </summary>
        const double RCheckAliveInterval = 30000d;
        static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private readonly TwitterContext _context;
        private readonly TwitterStreamProcessor _processor;
        private readonly Action _brokenStreamCallback;
        private UserStream _stream;
        private readonly Timer _alivenessChecker;

        private DateTime _lastEventTime;
        /// <summary>
        /// Guards _lastEventTime, which the timer thread reads and the streaming callback writes.
        /// </summary>
        private readonly object _lockLastEventTime;

        #endregion

        public bool IsStreaming { get; private set; }

        #region Constructor

        public TwitterUserStream(TwitterContext context,
                                 TwitterStreamProcessor processor,
                                 Action brokenStreamCallback)
        {
            this._lockLastEventTime = new object();

            this._context = context;
            this._processor = processor;
            this._brokenStreamCallback = brokenStreamCallback;
            // Created disabled so that no check runs before StartStream.
            this._alivenessChecker = new Timer(RCheckAliveInterval) { Enabled = false };
            this._alivenessChecker.Elapsed += CheckAlive;
        }

        #endregion

        #region IsStreamAlive Functions

        /// <summary>
        /// Checks if the the stream is alive, if it's not alive calls StopStream
        /// and the broken stream callback.
        /// </summary>
        void CheckAlive(object sender, ElapsedEventArgs e)
        {
            var now = DateTime.UtcNow;

            RLogger.Log(LogLevel.Trace, "Checking aliveness");
            lock (_lockLastEventTime)
            {
                var tickFromLastEvent = now - _lastEventTime;
                // Example: a tick 65 seconds after the last event gives 65 seconds, which is at
                // least one minute, so the stream is stopped and the callback fires.
                if (tickFromLastEvent.TotalMinutes >= 1)
                {
                    RLogger.Log(LogLevel.Debug, "Stream connection is broken");

                    StopStream();
                    _brokenStreamCallback();
                }
            }
        }

        #endregion

        public void StartStream()
        {
            if (IsStreaming == false)
            {
                // Reset before opening so the first checks measure from now rather than from a
                // stale or default time.
                _lastEventTime = DateTime.UtcNow;

                _stream = _context
                            .UserStream
                            .Where(s => s.Type == UserStreamType.User)
                            .StreamingCallback(StreamingCallback)
                            .SingleOrDefault();

                // True only when the query returned a stream; StopStream relies on this before
                // touching _stream.
                IsStreaming = (_stream != null);
                _alivenessChecker.Start();
            }
        }

        void StreamingCallback(StreamContent content)
        {
            // Every callback counts as a sign of life, including errors and empty content.
            lock (_lockLastEventTime)
            {
                _lastEventTime = DateTime.UtcNow;
            }

            if (content.Status == TwitterErrorStatus.RequestProcessingException ||
                content.Status == TwitterErrorStatus.TwitterApiError)
            {
                //log error
                RLogger.Log(LogLevel.Error, content.Error.ToString());

                StopStream();
                this._brokenStreamCallback();
            }
            else
            {
                // Empty payloads only refresh the aliveness time and never reach the processor.
                if (string.IsNullOrEmpty(content.Content))
                    return;
                this._processor.Process(content.Content);
            }
        }

        public void StopStream()
        {
            // The guard makes repeated calls harmless, for example from both the error path and
            // CheckAlive.
            if (this.IsStreaming == true)
            {
                _alivenessChecker.Stop();
                _stream.CloseStream();
                this.IsStreaming = false;
            }
        }
    }
}
