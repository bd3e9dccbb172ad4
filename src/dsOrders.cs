using System;
using System.Data;

namespace OBTETIX
{
	/// <summary>
	/// Typed DataSet for the Orders query; the page's data adapter fills its "Orders" table.
	/// </summary>
	public class dsOrders : DataSet
	{
	}
}
