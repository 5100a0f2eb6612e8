/*
 * Holds one user's login details: name, password, numeric level and server. Marked serializable;
 * all four fields are set only by the constructor and read through getters, so an instance never
 * changes after construction.
 */
using System;

namespace DetectorThinClient
{
  // tell compiler that this is designed for serialization
  [Serializable]
  class Credentials
  {
    private string Username;
    private string password;
    private int userlevel;
    private string server;

    public Credentials(string uname, string pass, int level, string srv)
    {
      Username = uname;
      password = pass;
      userlevel = level;
      server = srv;
    }

    public string getUsername()
    {
      return Username;
    }

    public string getpassword()
    {
      return password;
    }

    public string getServer()
    {
      return server;
    }

    public int getLevel()
    {
      return userlevel;
    }

  } // end class
} // namespace
