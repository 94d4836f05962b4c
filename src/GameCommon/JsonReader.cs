/*
 * Reads key/value pairs one at a time by running a regex over the whole text instead of parsing
 * JSON. Each Read returns the current match and moves to the next one.
 */
using System.Text.RegularExpressions;

namespace GameCommon
{
    /// <summary>
    /// 平台登录器参数的读取：平的 {"key":"value",...}，一次读一对，读完返回 null。
    /// 引号前带反斜杠（命令行转义过的 \"）也照读
    /// </summary>
    public class JsonReader
    {
        public class KeyValue
        {
            public string key;
            public string value;
        }

        private static readonly Regex s_pair = new Regex("\"([^\"]*)\"\\s*:\\s*(?:\"([^\"]*)\"|([^,}\\s]+))");
        private Match m_match;

        public JsonReader(string text)
        {
            m_match = s_pair.Match(text.Replace("\\\"", "\""));
        }

        public KeyValue Read()
        {
            if (!m_match.Success)
            {
                return null;
            }
            KeyValue kv = new KeyValue();
            kv.key = m_match.Groups[1].Value;
            // Group 2 holds a quoted value. Group 3 holds an unquoted value such as 42 or true,
            // which runs up to a comma, brace or whitespace.
            kv.value = m_match.Groups[2].Success ? m_match.Groups[2].Value : m_match.Groups[3].Value;
            m_match = m_match.NextMatch();
            return kv;
        }
    }
}
