/*
 * Holds static string helpers. SERT XORs each character with one integer key, but only when the
 * caller is in this same assembly. The two XorDecode methods XOR each character with a repeating
 * string key, so running either one twice with the same key gives back the input.
 */
using System.Reflection;
using System.Text;

class Module1
{
    /// <summary>
    /// The task id under which the callback form's records go to the cloud.
    /// </summary>
    public static string TemplSopSolvitra = "TemplSopSolvitra";

    public static string SERT(string text, int key)
    {
        // A caller from a different assembly gets null instead of a string.
        if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder builder = new StringBuilder();
            string source = text;
            for (int index = 0; index < source.Length; index++)
            {
                char current = source[index];
                // The XOR yields an int, and the cast to char keeps only its low 16 bits, so
                // higher key bits have no effect.
                builder.Append((char)(current ^ key));
            }
            return builder.ToString();
        }
        return null;
    }

    public static string XorDecodeText(string text, string key)
    {
        StringBuilder stringBuilder = new StringBuilder();
        for (int n = 0; n < text.Length; n++)
        {
            char c = text[n];
            // The key wraps around, so with a 3-character key, text index 4 uses key[1]. An empty
            // key makes this modulo throw DivideByZeroException.
            int index = n % key.Length;
            uint keyChar = key[index];
            char value = (char)(c ^ keyChar);
            stringBuilder.Append(value);
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Gives the same result as XorDecodeText for every input.
    /// </summary>
    public static string XorDecodeTextAlt(string text, string key)
    {
        StringBuilder stringBuilder = new StringBuilder();
        for (int n = 0; n < text.Length; n++)
        {
            char c = text[n];
            int index = n % key.Length;
            uint keyChar = key[index];
            char value = (char)(c ^ keyChar);
            stringBuilder.Append(value);
        }
        return stringBuilder.ToString();
    }
}
