namespace Thermalanalyzer
{
    /// <summary>
    /// Bit helpers for the shape, alarm and chart masks. Mind the argument orders: the getter
    /// takes (value, bit), the setter (bit, value, on).
    /// </summary>
    public static class MyTool
    {
        // 1 if bit is set in value, else 0.
        public static int getIntegerSomeBit(int value, int bit)
        {
            return (value >> bit) & 1;
        }

        // value with bit set (on) or cleared.
        public static int setIntegerSomeBit(int bit, int value, bool on)
        {
            return on ? value | (1 << bit) : value & ~(1 << bit);
        }
    }
}
