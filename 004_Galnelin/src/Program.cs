// Runs Main.Execute and returns its int result as the process exit code.
return Galnelin.Main.Execute();
