// The Wiegand enums this part uses are defined once, in the WiegandTabFeature plugin.
global using JALREVEX.Plugins.WiegandTabFeature;
global using Trigger = JALREVEX.Plugins.WiegandTabFeature.Trigger;
