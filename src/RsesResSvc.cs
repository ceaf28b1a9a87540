/*
 * Holds IResetRes items and calls ResesRes on each one as it is added and again whenever
 * ResManager raises LangChaged.
 */
using System.Collections.Generic;



namespace VelleTix
{
	public class RsesResSvc:List<BLCommon.IResetRes>
	{
		public RsesResSvc()
		{
			BLCommon.ResManager.LangChaged -= ResManager_LangChaged;
			BLCommon.ResManager.LangChaged += ResManager_LangChaged;
		}

		public new void Add(BLCommon.IResetRes item)
		{
			base.Add(item);
			// Null items are still stored in the list, but ResesRes is not called on them.
			if (item == null) return;

			item.ResesRes();


		}

		private void ResManager_LangChaged()
		{
			foreach (var item in this)
			{
				if (item == null)
				{

				}
				else
					item.ResesRes();

			}
		}
	}
}
