// Example web app of Valdafen.Utilities.Api: the public exception handler and the feature modules
// under the namespace part "Example.Modules".
using Valdafen.Utilities.Api.Middlewares;
using Valdafen.Utilities.Api.Modules.Extensions;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddExceptionHandler<PublicExceptionHandlerMiddleware>();
builder.Services.AddProblemDetails();
builder.Services.AddServices("Example.Modules");

var app = builder.Build();
app.UseExceptionHandler();
app.AddModules("Example.Modules");
app.Run();
