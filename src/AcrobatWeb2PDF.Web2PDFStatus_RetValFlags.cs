/*
 * Success, waiting and failure are consecutive values starting at 0xf4240; Cancel is 4.
 */
namespace AcrobatWeb2PDF
{
    public enum Web2PDFStatus_RetValFlags
    {
        Web2PDFStatus_Cancel = 4,
        Web2PDFStatus_Successful = 0xf4240,
        Web2PDFStatus_Unsuccessful = 0xf4242,
        Web2PDFStatus_WaitingForPage = 0xf4241
    }
}
