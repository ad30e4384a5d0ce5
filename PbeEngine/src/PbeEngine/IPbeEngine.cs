namespace PbeEngine
{
	/// <summary>
	/// The shared engine that PbeEngineFacade.CreateInstance hands out.
	/// </summary>
	public interface IPbeEngine
	{
		void ForceCancel();
	}
}
