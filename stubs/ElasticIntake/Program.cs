// Stand-in of Elasticsearch and the Elastic APM server (neither can be had here) for the log
// shipping; see IntakeServer.cs. Start: dotnet run --project stubs/ElasticIntake -- --urls http://127.0.0.1:9200
ElasticIntake.IntakeServer.Build(args).Run();
