namespace AgileManager.Wizard
{
    /// <summary>
    /// One step of the wizard: Submitting() runs when the step is shown, Submit() on Next; false keeps the user on it.
    /// </summary>
    public interface IStep
    {
        void Submitting();
        bool Submit();
    }
}
