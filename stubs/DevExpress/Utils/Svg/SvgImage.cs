// Stands in for DevExpress.Utils.Svg.SvgImage: an SVG icon kept as its bytes. Loaded from
// resources through its TypeConverter; buttons that get one show no picture (WinForms cannot draw
// SVG).
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG document held as raw bytes.</summary>
    [TypeConverter(typeof(SvgImageConverter))]
    [Serializable]
    public class SvgImage
    {
        public SvgImage(byte[] data) { Data = data ?? new byte[0]; }

        public byte[] Data { get; }
    }

    /// <summary>Builds an SvgImage from the bytes or the text a resource file holds.</summary>
    public class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(byte[]) || sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) => value switch
        {
            byte[] bytes => new SvgImage(bytes),
            string text => new SvgImage(Encoding.UTF8.GetBytes(text)),
            _ => base.ConvertFrom(context, culture, value),
        };

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(byte[]) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(byte[]) && value is SvgImage svg ? svg.Data : base.ConvertTo(context, culture, value, destinationType);
    }
}
