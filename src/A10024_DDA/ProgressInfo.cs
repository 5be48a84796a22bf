/*
 * Keeps one shared progress percentage that only rises up to 100, until Reset clears it.
 */
namespace A10024_DDA
{
	class ProgressInfo
	{
		static uint percent;
		public static void Reset()
		{
			ProgressInfo.percent = 0;
		}
		public static void Update(uint new_percent)
		{
			if ((new_percent > ProgressInfo.percent) && (new_percent <= 100))
			{
				ProgressInfo.percent = new_percent;
			}
		}
		public static uint Get()
		{
			return ProgressInfo.percent;
		}
	}
}
