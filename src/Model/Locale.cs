namespace VELRORA.Model
{
    /// <summary>
    /// A name in Thai, English and Chinese; ToString gives the English one.
    /// </summary>
    public class Locale
    {
        public string Th { get; set; }
        public string En { get; set; }
        public string Cn { get; set; }

        public static Locale Create(string th, string en, string cn)
        {
            return new Locale { Th = th, En = en, Cn = cn };
        }

        public override string ToString()
        {
            return En;
        }
    }
}
