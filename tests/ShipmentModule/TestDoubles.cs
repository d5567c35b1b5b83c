/*
 * Test doubles for the mediator and the dialog service that record what the tested code sends or
 * shows.
 */
using System.Reflection;
using MediatR;
using Valdafen.Notifications.WinUI.Dialog.Abstractions.Contracts;

namespace RenneLin.Desktop.Tests.ShipmentModule;

/// <summary>Mediator double: records every request and answers with <see cref="Answer"/>.</summary>
public class MediatorDouble : DispatchProxy
{
    public List<object> Sent { get; } = [];
    public Func<object, object?> Answer { get; set; } = _ => null;

    public static (IMediator Mediator, MediatorDouble Double) Create()
    {
        // DispatchProxy generates a class that derives from MediatorDouble and implements
        // IMediator, so the same object can be cast back to reach Sent and Answer.
        var mediator = Create<IMediator, MediatorDouble>();
        return (mediator, (MediatorDouble)(object)mediator);
    }

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        Sent.Add(args![0]!);
        // Mediator calls return Task<T>, so T is read from the return type and Task.FromResult<T>
        // builds a task of exactly that type, holding Answer's result for the request.
        var resultType = method!.ReturnType.GetGenericArguments()[0];
        return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(resultType).Invoke(null, [Answer(args[0]!)]);
    }
}

public class DialogDouble : IDialogService
{
    public List<string> Errors { get; } = [];
    public List<string> Infos { get; } = [];
    public Task ShowErrorAsync(string title, string message) { Errors.Add(message); return Task.CompletedTask; }
    public Task ShowInfoAsync(string title, string message) { Infos.Add(message); return Task.CompletedTask; }
    public Task<bool> ShowConfirmationAsync(string title, string message) => Task.FromResult(true);
    public Task<bool> ShowWarningConfirmationAsync(string title, string message, string cancelText, string confirmText = null) => Task.FromResult(true);
}
