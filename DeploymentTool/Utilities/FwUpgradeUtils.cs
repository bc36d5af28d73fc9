using DeploymentTool.Connection;
using System;
using System.Collections.Generic;
using System.IO;

namespace DeploymentTool.Utilities
{
    public static class FwUpgradeUtils
    {
        /// <summary>
        /// The arithmetic is done in int before widening, so values of 2048 and above overflow
        /// before the conversion to long.
        /// </summary>
        private static long Mb2bytes(int sizeInMb)
        {
            return sizeInMb * 1024 * 1024;
        }

        /// <summary>
        /// Splits the file into full chunks of maxChunkSize plus one trailing chunk holding the
        /// remainder. Example: 10 bytes with size 4 gives 4, 4, 2. A remainder of zero still adds
        /// an empty final chunk, so 8 bytes gives 4, 4, 0.
        /// </summary>
        public static bool TryGetChunks(string fileName, int maxChunkSize, out List<byte[]> chunks, out string errorMessage)
        {
            errorMessage = null;
            chunks = new List<byte[]>();

            //Para intentar hacerlo lo mas rapido posible cargo todo el fichero en memoria y luego lo voy parseando
            //para generar los chunks
            long fileLength;
            if (!Utils.GetFileSize(fileName, out fileLength, out errorMessage))
                return false;

            // The whole file is held in memory along with a copy in the chunks, so peak memory is
            // about twice the file size.
            var originalFileBytes = System.IO.File.ReadAllBytes(fileName);

            var chunksNumber = (int)(fileLength / maxChunkSize);
            long offset = 0;
            for (int j = 0; j < chunksNumber; j++)
            {
                var chunkBytes = new byte[maxChunkSize];
                Array.Copy(originalFileBytes, offset, chunkBytes, 0, maxChunkSize);
                offset = offset + maxChunkSize;
                chunks.Add(chunkBytes);
            }
            //El ultimo chunk lo preparo por separado, para asegurarme de la longitud correcta
            var chunkLength = (int)(fileLength - offset);
            var lastChunkBytes = new byte[chunkLength];
            Array.Copy(originalFileBytes, offset, lastChunkBytes, 0, chunkLength);
            chunks.Add(lastChunkBytes);
            return true;
        }
    }
}
