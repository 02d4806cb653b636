/*
 * Reads two string settings by key through the indexer inherited from ConfigurationBase;
 * constructors pass stage and file name unchanged to the base.
 */
namespace TaskPluginTest
{
  using Guadagno.Utilities.Configuration;

  public class TaskPluginTestConfig : ConfigurationBase
  {
  public TaskPluginTestConfig() : base()
  {}

  public TaskPluginTestConfig(string stage) : base(stage)
  {}

  public TaskPluginTestConfig(string stage, string filename) : base(stage, filename)
  {}

  public string Log4NetConfig
  {
    get
    {
      // The lookup key is "log4net", not the property name.
      return this["log4net"];
    }
  }

  public string PluginPath
  {
    get
    {
      return this["PluginPath"];
    }
  }
 }
}
