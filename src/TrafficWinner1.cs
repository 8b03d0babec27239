/// <summary>
/// Adds nothing to TrafficWinner; it drives forward the same way.
/// </summary>
public class TrafficWinner1 : TrafficWinner {
}
