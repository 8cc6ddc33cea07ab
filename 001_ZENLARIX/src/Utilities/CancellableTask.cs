namespace ZENLARIX.Utilities;

/// <summary>
/// Lets a report wait on a module call that takes no token: call.AsCancellableTask().CancelUsing(token)
/// stops the wait when the token is cancelled (the call itself runs on).
/// </summary>
public static class CancellableTaskExtensions
{
    public static CancellableTask<T> AsCancellableTask<T>(this Task<T> task) => new(task);
}

public readonly struct CancellableTask<T>(Task<T> task)
{
    /// <summary>
    /// The task's result, or an OperationCanceledException once the token is cancelled first.
    /// </summary>
    public Task<T> CancelUsing(CancellationToken cancellationToken) => task.WaitAsync(cancellationToken);
}
