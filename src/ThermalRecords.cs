namespace Thermalanalyzer
{
    /// <summary>
    /// One palette entry of PCBForm.bgr_pixels: [0] is the coldest colour, [255] the hottest.
    /// </summary>
    public struct BGR_PIXEL
    {
        public byte b;
        public byte g;
        public byte r;
    }

    /// <summary>
    /// Whole-frame statistics of the last frame (PCBForm.m_tempPoint): extremes in °C and their
    /// places in sensor pixels.
    /// </summary>
    public struct TEMP_POINT
    {
        public float maxTemp;
        public float minTemp;
        public int max_X;
        public int max_Y;
        public int min_X;
        public int min_Y;
    }
}
