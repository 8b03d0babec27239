/// <summary>
/// Drives exactly as TrafficWinner does; only its type differs.
/// </summary>
public class TrafficWinner2 : TrafficWinner {
}
