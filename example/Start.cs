#:project ../src/SilverlightApplication17.csproj
// Plays the plug-in's part: creates the application and runs it.
new SilverlightApplication17.App().Run();
