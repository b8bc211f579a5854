/*
 * Wraps a StringBuilder so strings can be joined with + and converted implicitly to and from
 * string.
 */
using System.Text;

public class StringPlus
{
    protected StringBuilder Builder;

    public StringPlus()
    {
        Builder = new StringBuilder();
    }

    public override string ToString()
    {
        return Builder.ToString();
    }

    public static implicit operator StringPlus(string value)
    {
        StringPlus c = new StringPlus();
        c.Builder.Append(value);
        return c;
    }

    /// <summary>
    /// Appends in place and returns the same object, so a + "x" also changes a.
    /// </summary>
    public static StringPlus operator +(StringPlus self, string value)
    {
        self.Builder.Append(value);
        return self;
    }

    public static StringPlus operator +(StringPlus self, object value)
    {
        self.Builder.Append(value);
        return self;
    }

    public static implicit operator string(StringPlus value)
    {
        return value.ToString();
    }
}
