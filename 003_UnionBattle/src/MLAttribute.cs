/*
 * Attribute holding a note, inline flag, language set and example, defaulting to empty strings and
 * all languages.
 */
using System;

public class MLAttribute : Attribute
{
    public string Note;
    public bool Inline;
    public LanguageType Languages;
    public string Example;

    public MLAttribute()
    {
        Note = string.Empty;
        Inline = false;
        Languages = LanguageType.All;
        Example = string.Empty;
    }
}
