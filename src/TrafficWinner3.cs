/// <summary>
/// Same movement as TrafficWinner, under a separate type for one car.
/// </summary>
public class TrafficWinner3 : TrafficWinner {
}
