/*
 * Grants Steam achievements from the user's UGC results. Only public items count. Their count
 * unlocks Bike, Car and Bus at 1, 10 and 20, and their total subscriptions unlock "100", "500" and
 * "1000" at the same thresholds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BLCommon;
using DraleVo;
using ClientHelper = VelleTix.ClientHelper;
using SteamHelper = DraleVo.SteamHelper;


namespace VelleTix
{
	public partial class WSPart : DevExpress.XtraEditors.XtraUserControl,IResetRes
	{
		async void SyncAchievement(UgcResultEx ugcResultEx)
		{
			// A call made while a sync is running returns at once; the finally block clears the
			// flag.
			if(isSyncingAchievement)return;			
			isSyncingAchievement = true;
			try
			{
				if (ugcResultEx.IsNullOrEmpty()) return;

				var results = ugcResultEx.Where(f => f.IsPublic).ToList();
				if (results.IsNullOrEmpty()) return;

				var achiements = Steamworks.SteamUserStats.Achievements.ToList();
				if (achiements.IsNullOrEmpty()) return;

				var achBus = achiements.FirstOrDefault(a => a.Identifier == "Bus");
				var achCar = achiements.FirstOrDefault(a => a.Identifier == "Car");
				var achBike = achiements.FirstOrDefault(a => a.Identifier == "Bike");

				// The checks are independent, so 12 public items trigger Car and Bike but not Bus.
				if (results.Count >= 20)
				{
					achBus.Trigger(true);
				}

				if (results.Count >= 10)
				{
					achCar.Trigger(true);
				}

				if (results.Count >= 1)
				{
					achBike.Trigger(true);
					
				}
				
				
				// Public items with 60 and 50 subscriptions sum to 110, which triggers only the
				// "100" achievement.
				var totalSubcribe = results.Sum(s => s.NumSubscriptions);
				var achAwesome = achiements.FirstOrDefault(a => a.Identifier == "100");
				var achExcellent = achiements.FirstOrDefault(a => a.Identifier == "500");
				var achOthers = achiements.FirstOrDefault(a => a.Identifier == "1000");

				if (totalSubcribe >= 100)
				{
					achAwesome.Trigger(true);
					
				}

				if (totalSubcribe >= 500)
				{
					achExcellent.Trigger(true);
				}

				if (totalSubcribe >= 1000)
				{
					achOthers.Trigger(true);
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.Log(ex);
			}
			finally
			{
				isSyncingAchievement = false;
			}			
		}

	}
}
