/// <summary>
/// A subject that receives its Observer through setObserver.
/// </summary>
public interface Observable {
	void setObserver (Observer newObserver);
}
