/*
 * Describes one card type by a numeric id, a second grouping id, a class and a display name, plus
 * two flags, Trip and Iphone, that lookups set per card.
 */
namespace SolbeNor
{
	public class Cardtype
	{
		private byte cardtypeid;
		private Cardclass cardclass;
		private byte cardtypeid2;
		private string name;
		private bool trip;
		private bool iphone;
		public byte Cardtypeid { get => cardtypeid; set => cardtypeid = value; }
		public byte Cardtypeid2 { get => cardtypeid2; set => cardtypeid2 = value; }
		public string Name { get => name; set => name = value; }
		public Cardclass Cardclass { get => cardclass; set => cardclass = value; }
		public bool Trip { get => trip; set => trip = value; }
		public bool Iphone { get => iphone; set => iphone = value; }

		/// <summary>
		/// Leaves every field at its default, so Trip and Iphone start false and Name starts null.
		/// </summary>
		public Cardtype()
		{
		}

		/// <summary>
		/// Sets only the four identifying fields; Trip and Iphone stay false until a caller sets
		/// them.
		/// </summary>
		public Cardtype(byte cardtypeid, Cardclass cardclass, byte cardtypeid2, string name)
		{
			this.cardtypeid = cardtypeid;
			this.cardclass = cardclass;
			this.cardtypeid2 = cardtypeid2;
			this.name = name;
		}
	 
	}
}
