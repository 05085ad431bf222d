/*
 * Holds four public string properties, three data fields and an instruction, with no logic of its
 * own.
 */
using System.Runtime.Serialization.Json;
using HidSharp;

namespace SolbeNor
{
	// .NET Framework 4.0 compatible
	internal class Autounlock
	{
		public string data1 { get; set; }
		public string data2 { get; set; }
		public string data3 { get; set; }
		public string instruction { get; set; }
	}
}
