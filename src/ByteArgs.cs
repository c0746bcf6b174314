namespace ZalreNor
{
    /// <summary>
    /// Progress of a download: bytes downloaded and the total length.
    /// </summary>
    public class ByteArgs
    {
        public int downloaded;
        public int total;
    }
}
