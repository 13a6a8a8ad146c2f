using System;
using System.IO;
using System.IO.Compression;
using System.ServiceModel.Channels;

namespace LORVATRA.BelmeLix.Configurator.Integration.WCF
{
    /// <summary>
    /// Compresses what the inner encoder writes and decompresses what it reads, with Deflate or GZip.
    /// </summary>
    public class CompactMessageEncoder : MessageEncoder
    {
        private readonly MessageEncoder _innerEncoder;
        private readonly CompressionMethod _compressionMethod;

        /// <summary>
        /// Builds a new encoder around the inner encoder
        /// </summary>
        public CompactMessageEncoder(MessageEncoder innerEncoder, CompressionMethod compressionMethod)
        {
            if (innerEncoder == null)
                throw new ArgumentNullException("innerEncoder");
            _innerEncoder = innerEncoder;
            _compressionMethod = compressionMethod;
        }

        public override string ContentType
        {
            // The content type names only the compression. When reading, the inner encoder's own
            // content type is used instead.
            get { return _compressionMethod == CompressionMethod.GZip ? "application/x-gzip" : "application/x-deflate"; }
        }

        public override string MediaType
        {
            get { return ContentType; }
        }

        public override MessageVersion MessageVersion
        {
            get { return _innerEncoder.MessageVersion; }
        }

        public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
        {
            byte[] decompressed;
            using (var compressed = new MemoryStream(buffer.Array, buffer.Offset, buffer.Count))
                decompressed = Decompress(compressed).ToArray();
            // The compressed buffer came from the buffer manager and is not used after
            // decompression, so it is returned before a new one is taken.
            bufferManager.ReturnBuffer(buffer.Array);

            // TakeBuffer can return a larger array than requested. The segment is therefore
            // bounded by decompressed.Length, not the array length.
            var innerBuffer = bufferManager.TakeBuffer(decompressed.Length);
            Array.Copy(decompressed, innerBuffer, decompressed.Length);
            // The wire content type names the compression, so the inner encoder is given its own
            // type.
            return _innerEncoder.ReadMessage(new ArraySegment<byte>(innerBuffer, 0, decompressed.Length), bufferManager, _innerEncoder.ContentType);
        }

        public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
        {
            return _innerEncoder.ReadMessage(Decompress(stream), maxSizeOfHeaders, _innerEncoder.ContentType);
        }

        public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
        {
            var compressed = new MemoryStream();
            WriteMessage(message, compressed);

            // The first messageOffset bytes stay free as the caller asked. The compressed body
            // starts after them, e.g. offset 8 and 100 bytes need a buffer of at least 108.
            var buffer = bufferManager.TakeBuffer(messageOffset + (int)compressed.Length);
            // GetBuffer returns the whole backing array, which can be longer than the data, so
            // only Length bytes are copied.
            Array.Copy(compressed.GetBuffer(), 0, buffer, messageOffset, (int)compressed.Length);
            return new ArraySegment<byte>(buffer, messageOffset, (int)compressed.Length);
        }

        public override void WriteMessage(Message message, Stream stream)
        {
            // Disposing the compressor writes its final block. Because it was opened with
            // leaveOpen, the outer stream stays open for Flush and for the caller.
            using (var compressor = CreateStream(stream, CompressionMode.Compress))
                _innerEncoder.WriteMessage(message, compressor);
            stream.Flush();
        }

        public override bool IsContentTypeSupported(string contentType)
        {
            // Both the compressed content type and the inner encoder's type are accepted.
            return base.IsContentTypeSupported(contentType) || _innerEncoder.IsContentTypeSupported(contentType);
        }

        private MemoryStream Decompress(Stream compressed)
        {
            var decompressed = new MemoryStream();
            using (var decompressor = CreateStream(compressed, CompressionMode.Decompress))
                decompressor.CopyTo(decompressed);
            // Rewound so the inner encoder reads from the start.
            decompressed.Position = 0;
            return decompressed;
        }

        private Stream CreateStream(Stream stream, CompressionMode mode)
        {
            if (_compressionMethod == CompressionMethod.GZip)
                return new GZipStream(stream, mode, true);
            return new DeflateStream(stream, mode, true);
        }
    }
}
