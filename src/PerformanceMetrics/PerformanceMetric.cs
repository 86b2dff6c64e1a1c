#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.PerformanceMetrics;
#endregion

//This namespace holds Performance Metrics in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.PerformanceMetrics
{
	/// <summary>
	/// This adds no calculation of its own to PerformanceMetricBase.
	/// </summary>
	public class PerformanceMetric : PerformanceMetricBase
	{
		public PerformanceMetric()
		{
		}
	}
}
