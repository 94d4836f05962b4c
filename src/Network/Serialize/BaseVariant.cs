namespace Network.Serialize
{
    /// <summary>
    /// 带类型标记的值：LYB 流里的 variant（LYBStreamIn/Out.Handle(ref BaseVariant)）。
    /// 流中为 [byte Type][值]：Null 无值，Bool 1 字节，Int int64，Double 8 字节，String [int32 字节数][UTF-8]。
    /// </summary>
    public struct BaseVariant
    {
        public enum VariantType : byte
        {
            Null = 0,
            Bool = 1,
            Int = 2,
            Double = 3,
            String = 4
        }

        public VariantType Type;
        public bool BoolValue;
        public long IntValue;
        public double DoubleValue;
        public string StringValue;
    }
}
