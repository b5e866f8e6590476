// Stands in for the Web2PDF COM server on a machine without COM: it renders nothing, so the
// conversion parameters are only kept and read back.
namespace Web2PDFStubs
{
    using AcrobatWeb2PDF;

    /// <summary>
    /// Keeps the page size and margins last set; each is 0 until set.
    /// </summary>
    public class ConversionParams : GlobalConversionParams
    {
        private float width;
        private float height;
        private float left;
        private float right;
        private float top;
        private float bottom;

        public void SetPageSize(float Width, float Height)
        {
            this.width = Width;
            this.height = Height;
        }

        public void GetPageSize(out float Width, out float Height)
        {
            Width = this.width;
            Height = this.height;
        }

        /// <summary>
        /// Same parameter order as IGlobalConversionParams: left, right, top, bottom.
        /// </summary>
        public void SetMargins(float Left, float Right, float top, float Bottom)
        {
            this.left = Left;
            this.right = Right;
            this.top = top;
            this.bottom = Bottom;
        }

        public void GetMargins(out float Left, out float Right, out float top, out float Bottom)
        {
            Left = this.left;
            Right = this.right;
            top = this.top;
            Bottom = this.bottom;
        }
    }
}
