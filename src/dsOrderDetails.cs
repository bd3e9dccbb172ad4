using System;
using System.Data;

namespace OBTETIX
{
	/// <summary>
	/// Typed DataSet for the order detail query; the page's data adapter fills its "Order Details" table.
	/// </summary>
	public class dsOrderDetails : DataSet
	{
	}
}
