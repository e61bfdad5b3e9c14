/*
 * Declares a class whose only member is an empty public constructor.
 */
namespace YouTubeブログ投稿
{
	class RandomStringClass
	{



		public RandomStringClass()
		{
 
		}
	}
}
