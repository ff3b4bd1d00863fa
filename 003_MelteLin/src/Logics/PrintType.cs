/*
 * Chooses whether the selected workbooks are sent to a printer or exported to PDF.
 */
namespace MelteLin.Logics {
    public enum PrintType {
        Print,
        Pdf,
    }
}
