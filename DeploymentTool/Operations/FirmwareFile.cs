using System;
using System.Collections.Generic;

namespace DeploymentTool.Operations
{
    /// <summary>
    /// Class represents all chunks info
    /// </summary>
    class FirmwareFile
    {
        /// <summary>
        /// File path
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// Total file size
        /// </summary>
        public long FileSize { get; private set; }

        /// <summary>
        /// File chunks list
        /// </summary>
        public List<byte[]> Chunks { get; private set; }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileSize"></param>
        /// <param name="chunks"></param>
        public FirmwareFile(string filePath, long fileSize, List<byte[]> chunks)
        {
            this.FilePath = filePath;
            // The size is passed in rather than worked out from the chunks, so it has to match
            // their combined length.
            this.FileSize = fileSize;
            // The caller's list is kept by reference, and the order of the chunks sets the chunk
            // numbers that get sent.
            this.Chunks = chunks;
        }

        /// <summary>
        /// String representation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("{0}; Size:{1};", this.FilePath, this.FileSize);
        }
    }
}
