using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;

using MT8852BPlugIn;

namespace MT8852BPlugIn.GPIBComms
{
	/// <summary>
	/// Searches for assemblies containing the interface class IBaseComms
	/// </summary>
	public static class GPIBCommsLocator
	{
		private static Collection<GPIBCommsInfo> commsList;

		/// <summary>
		/// Searches for assemblies and types to contain the interface type
		/// IBaseComms.
		/// </summary>
        /// <exception cref="FileNotFoundException">
        /// Failure to load an assembly.
        /// </exception>
        /// <exception cref="BadImageFormatException">
        /// Failure to load an assembly.
        /// </exception>
        /// <exception cref="ReflectionTypeLoadException">
        /// Failure to inspect files.
        /// </exception>
        public static void Enumerate()
        {
            // Each call starts a fresh list, so enumerating twice never duplicates entries, but
            // drivers found earlier are dropped.
            commsList = new Collection<GPIBCommsInfo>();

             FindGPIBDlls();
     
        }

        /// <summary>
        /// A read-only list of the communication objects.
        /// </summary>
        public static ReadOnlyCollection<GPIBCommsInfo> CommsList
        {
            get 
            {
                // Wraps the live list rather than a copy, so a later Enumerate is seen through a
                // view taken earlier; throws if Enumerate has not run yet.
                return new ReadOnlyCollection<GPIBCommsInfo>(commsList);
            }
        }

       

        private static void FindGPIBDlls()
        {
            // Only DLLs whose names start with MT8852BGPIB in the application base folder are
            // searched; other folders are not scanned.
            String[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "MT8852BGPIB*.dll");
            foreach (String file in files)
            {
                LoadFromAssembly(file);
            }
        }

        /// <summary>
        /// Loads an assembly into the current application domain and searches
        /// it for implementations of IBaseComms
        /// </summary>
        /// <param name="fileName">Assembly to search.</param>
        /// <exception cref="BadImageFormatException"/>
        /// <exception cref="FileNotFoundException"/>
        private static void LoadFromAssembly(string fileName)
        {
            Assembly assembly = null;
            try
            {
                // A FileNotFoundException or BadImageFormatException from loading is not caught
                // here and stops the scan of the remaining files.
                assembly = Assembly.LoadFrom(fileName);
                SearchAssembly(assembly);
            }
            catch (ReflectionTypeLoadException rex)
            {
                // The assembly is only null if loading itself failed, so there is no name to log.
                if (assembly != null)
                {
                    LogLoadException(rex, assembly.FullName);
                }
            }
        }

        /// <summary>
        /// Find types in the specified assembly using reflection.
        /// </summary>
        /// <param name="instrAssembly">Assembly to search.</param>
        private static void SearchAssembly(Assembly instrAssembly)
        {
            // GetTypes throws ReflectionTypeLoadException if any type fails to load, so one bad
            // type skips every driver in that assembly.
            Type[] types = instrAssembly.GetTypes();
            foreach (Type type in types)
            {
                //1. Search for types which have the IBaseComms interface
                Type instrInterface = type.GetInterface("IBaseComms", true);
                if (instrInterface != null)
                {
                    // Every type with the interface is listed, including abstract types, which
                    // cannot be constructed later.
                    commsList.Add(new GPIBCommsInfo(type));
                }
            }
        }

        /// <summary>
        /// Using reflection, create an instance of a class which implements the IBaseComms interface.
        /// </summary>
        /// <param name="commsType"></param>
        /// <returns>A new IBaseComms</returns>
        /// <exception cref="MemberAccessException">The specified type or its default constructor is inaccessible.</exception>
        /// <exception cref="TargetInvocationException"/>
        /// <exception cref="TargetParameterCountException"/>
        /// <exception cref="NotSupportedException"/>
        public static IBaseComms CreateInstance(Type commsType, SRQNotifyMethod notifyMethod)
        {
            object createdIbaseComms = null;

            // 1. the constructor for the class has SRQNotifyMethod as an input

            try
            {
                // Only a public constructor taking exactly one SRQNotifyMethod is used; a driver
                // without one yields null rather than an exception.
                ConstructorInfo constructor = commsType.GetConstructor(new Type[] { typeof(SRQNotifyMethod) });

                if (constructor != null)
                {
                    createdIbaseComms = constructor.Invoke(new object[] { notifyMethod });
                }
            }
            catch(MemberAccessException)
            {
                throw;
            }
            catch (TargetInvocationException)
            {
                throw;
            }
            catch (System.Reflection.TargetParameterCountException)
            {
                throw;
            }
            catch (NotSupportedException)
           {
              throw;
           }

            // Returns null when no matching constructor exists; callers must check before use.
            return (IBaseComms)createdIbaseComms;
        }

        
        private static void LogLoadException(System.Reflection.ReflectionTypeLoadException loadException, string filename)
        {
        }

        private static void LogCreateInstanceException(Exception ex, Type instrumentType)
        {
        }
    }
}
