/// <summary>
/// One entry of the XML/Lang word list: the ID and its text in each language.
/// </summary>
public class GameWord
{
    public string ID = string.Empty;
    public string KO = string.Empty;
    public string EN = string.Empty;
    public string JP = string.Empty;
    public string CH1 = string.Empty;
    public string CH2 = string.Empty;
}
