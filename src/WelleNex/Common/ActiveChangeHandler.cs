namespace WelleNex.Common
{
    /// <summary>
    ///     Meldet, dass sich BackgroundWorkerHandler.IsAnyWorkerActive geändert hat
    /// </summary>
    public delegate void ActiveChangeHandler();
}
