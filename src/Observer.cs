/// <summary>
/// Gets observerUpdate calls carrying the Observable and one integer.
/// </summary>
public interface Observer {
	void observerUpdate (Observable myObservable, int variable);
}
