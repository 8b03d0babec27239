/// <summary>
/// Adds nothing to TrafficWinner; it moves forward each frame the same way.
/// </summary>
public class TrafficWinner4 : TrafficWinner {
}
