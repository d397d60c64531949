/// <summary>
/// A 2D light, as handed to Light2DEvent handlers.
/// </summary>
public class Light2D
{
}
