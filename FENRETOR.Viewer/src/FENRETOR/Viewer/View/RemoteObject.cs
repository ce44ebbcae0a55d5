/*
 * Appends given file names to one static list that all instances share; deriving from
 * MarshalByRefObject lets calls arrive through a proxy.
 */
using System;
using System.Collections.Generic;

namespace FENRETOR.Viewer.View
{
    public class RemoteObject : MarshalByRefObject
    {
        public static List<string> FilesToAdd = new List<string>();

        public void AddFile(List<string> fileNames)
        {
            foreach (string filename in fileNames)
			{
                FilesToAdd.Add(filename);
			}
        }
    }
}
