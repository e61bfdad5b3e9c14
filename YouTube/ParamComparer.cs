/*
 * Orders strings by raw UTF-16 code units, ignoring culture: "B" sorts before "a".
 */
using System.Collections.Generic;

namespace YouTubeブログ投稿
{
    class ParamComparer : IComparer<string>
    {
        public int Compare(string p1, string p2)
        {
            return string.CompareOrdinal(p1, p2);
        }
    }
}
