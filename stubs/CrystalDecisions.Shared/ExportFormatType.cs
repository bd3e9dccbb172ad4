// Crystal Reports stand-in (no registry serves it): only the export format the PDF page asks for.
namespace CrystalDecisions.Shared
{
	public enum ExportFormatType
	{
		PortableDocFormat
	}
}
