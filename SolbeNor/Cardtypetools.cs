/*
 * Maps a card's leading type byte to a Cardtype and marks it as Trip or Iphone from one byte of
 * the raw card data. A static table is filled once. getcardtypeby fetches an entry and clears its
 * flags, and getcardtypebyall then sets the flags from the raw info array.
 */
using System.Collections.Generic;

namespace SolbeNor
{
	public static class Cardtypetools
	{
		/// <summary>
		/// Holds one instance per id, so every lookup of the same id returns the same object.
		/// </summary>
		private static Dictionary<byte, Cardtype> cardtypeidMap;

		static Cardtypetools()
		{
			cardtypeidMap = new Dictionary<byte, Cardtype>();
			Cardtype logicCard = new Cardtype(0, Cardclass.evvoto, 0, "交通逻辑加密卡");
			Cardtype cpuCard = new Cardtype(1, Cardclass.evvoto, 1, "交通CPU卡");
			Cardtype cpuCard2 = new Cardtype(2, Cardclass.evvoto, 1, "交通CPU卡");
			Cardtype hutongCard = new Cardtype(5, Cardclass.etc, 2, "沪通储值卡");
			Cardtype transitCard = new Cardtype(6, Cardclass.evvoto, 3, "交通卡");
			Cardtype transitCard2 = new Cardtype(7, Cardclass.evvoto, 3, "交通卡");
			cardtypeidMap.Clear();
			cardtypeidMap.Add(0, logicCard);
			cardtypeidMap.Add(1, cpuCard);
			cardtypeidMap.Add(2, cpuCard2);
			cardtypeidMap.Add(5, hutongCard);
			cardtypeidMap.Add(6, transitCard);
			cardtypeidMap.Add(7, transitCard2);
		}

		/// <summary>
		/// Throws KeyNotFoundException for ids outside 0, 1, 2, 5, 6 and 7. Clearing the flags here
		/// also clears them on any object an earlier call returned.
		/// </summary>
		public static Cardtype getcardtypeby(byte typeid)
		{
			Cardtype cardtype = cardtypeidMap[typeid];
			cardtype.Iphone = false;
			cardtype.Trip = false;
			return cardtype;
		}

		/// <summary>
		/// Byte 0 picks the type. The array needs at least 30 bytes for ids 0 and 7, and 49 bytes
		/// for ids 1 and 6.
		/// </summary>
		public static Cardtype getcardtypebyall(byte[] findcardinfo)
		{
			Cardtype cardtype = getcardtypeby(findcardinfo[0]);
			if (cardtype.Cardtypeid == 0 || cardtype.Cardtypeid == 3 || cardtype.Cardtypeid == 7)
			{
				if ((findcardinfo[29] >= 70 && findcardinfo[29] <= 79) || findcardinfo[29] == 59)
				{
					cardtype.Trip = true;
				}
			}
			if (cardtype.Cardtypeid == 1 || cardtype.Cardtypeid == 6)
			{
				if ((findcardinfo[48] >= 70 && findcardinfo[48] <= 79) || findcardinfo[48] == 59)
				{
					cardtype.Trip = true;
				}
			}
			// Example: byte 0 is 6 and byte 48 is 38, which gives Iphone true and Trip false,
			// since 38 is neither 59 nor within 70 to 79.
			if (cardtype.Cardtypeid == 1 || cardtype.Cardtypeid == 6)
			{
				if (findcardinfo[48] == 38)
				{
					cardtype.Iphone = true;
				}
			}
			return cardtype;
		}
	}
}
