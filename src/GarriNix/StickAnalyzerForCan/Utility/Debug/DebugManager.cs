/*
 * A process-wide debug text log: one lazily created instance opens a file with Start, appends text
 * through Write and WriteLine only while started, and releases the file with Stop or Dispose.
 * Writes before Start or after Stop are silently ignored. Only the started flag is read and set
 * under a lock.
 */
using System;

using System.IO;

namespace GarriNix.StickAnalyzerForCan.Utility.Debug {
    public class DebugManager : IDisposable {
        private static DebugManager instance;

        public static DebugManager Instance {
            get {
                if (instance == null) {
                    instance = new DebugManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Guards only the isStart field behind IsStart.
        /// </summary>
        private readonly object START_FLAG_LOCK_OBJECT = new object();
        public bool IsStart {
            get {
                bool ret;
                
                lock (START_FLAG_LOCK_OBJECT) {
                    ret = isStart;
                }

                return ret;
            }
            private set {
                lock (START_FLAG_LOCK_OBJECT) {
                    isStart = value;
                }
            }
        }

        private bool disposed;
        private bool isStart;
        private StreamWriter streamWriter;

        private DebugManager() {
            this.disposed = false;
            this.IsStart = false;
        }

        private void dispose(bool disposing) {
            if (!disposed) {
                disposed = true;
                if (disposing && (streamWriter != null)) {
                    streamWriter.Close();
                    streamWriter = null;
                }
            }
        }

        public void Start(string path) {
            if (!this.IsStart) {
                // OpenOrCreate neither truncates nor appends: writing starts at the file's
                // beginning, so a longer existing file keeps its old bytes after the new text.
                this.streamWriter = new StreamWriter(File.Open(path, FileMode.OpenOrCreate, FileAccess.Write));
                this.IsStart = true;
            }
        }

        public void Stop() {
            if (this.IsStart) {
                // The flag is cleared before the writer is closed, so Write and WriteLine stop
                // using the writer.
                this.IsStart = false;
                if (this.streamWriter != null) {
                    this.streamWriter.Close();
                    this.streamWriter = null;
                }
            }
        }

        public void Write(string value) {
            if (this.IsStart) {
                streamWriter.Write(value);
                // Flushing after every write puts the text on disk at once, even if Stop is never
                // called.
                streamWriter.Flush();
            }
        }

        public void WriteLine(string value) {
            if (this.IsStart) {
                // Adds the platform line ending, for example "\r\n" on Windows.
                streamWriter.Write(value + Environment.NewLine);
                streamWriter.Flush();
            }
        }

        #region IDisposable メンバ

        public void Dispose() {
            dispose(true);
            GC.SuppressFinalize(this);            
        }

        #endregion
    }
}
