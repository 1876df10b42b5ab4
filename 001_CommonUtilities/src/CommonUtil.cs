/*
 * Checks case-insensitively whether a keyword appears within text content.
 */
using System;

namespace CommonUtilities
{
    public class CommonUtil
    {
        //判断关键词是否包含在智能体内容里
        public static bool KeyWordsFound(string keywords,string content)
        {
            // Ordinal ignore-case comparison; an empty keyword matches at index 0, so it returns
            // true.
            return content.IndexOf(keywords, StringComparison.OrdinalIgnoreCase) != -1;
        }
    }
}
