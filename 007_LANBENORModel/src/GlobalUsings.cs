global using l = Performance.Telemetry.TelemetryChannel.ChannelDelegate;
