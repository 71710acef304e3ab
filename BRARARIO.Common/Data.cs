/*
 * Saves and loads one object per isolated-storage file. WriteObject serializes the object with a
 * DataContractSerializer for its runtime type, can protect the bytes for the current user, and
 * overwrites the file. ReadObject reverses those steps, and Delete removes the file if it exists.
 * A file has to be read back with the same useEncryption flag, and with a T that matches the type
 * it was written as.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace BRARARIO.Common
{
    /// <summary>
    /// Keeps objects in files of the program's isolated storage, written with the
    /// DataContractSerializer and, when asked, protected for the current user.
    /// </summary>
    public static class Data
    {
        /// <summary>
        /// A missing file gives the type's default, null for a class.
        /// </summary>
        public static T ReadObject<T>(string fileName, bool useEncryption)
        {
            byte[] bytes;
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
            {
                if (!store.FileExists(fileName))
                {
                    return default(T);
                }
                using (IsolatedStorageFileStream stream = store.OpenFile(fileName, FileMode.Open, FileAccess.Read))
                using (MemoryStream memory = new MemoryStream())
                {
                    // The whole file is read into memory first, because Unprotect works on the
                    // complete protected blob and not on a stream.
                    stream.CopyTo(memory);
                    bytes = memory.ToArray();
                }
            }
            if (useEncryption)
            {
                // No extra entropy is passed, matching WriteObject, so only the same user can
                // unprotect the data. Bytes that were saved without protection make Unprotect
                // throw instead of returning them.
                bytes = ProtectedData.Unprotect(bytes, null, DataProtectionScope.CurrentUser);
            }
            return (T)new DataContractSerializer(typeof(T)).ReadObject(new MemoryStream(bytes));
        }

        public static void WriteObject(object obj, string fileName, bool useEncryption)
        {
            MemoryStream memory = new MemoryStream();
            // The serializer is built for the object's runtime type. A ReadObject<T> whose T
            // differs from that type will not match the stored root element.
            new DataContractSerializer(obj.GetType()).WriteObject(memory, obj);
            byte[] bytes = memory.ToArray();
            if (useEncryption)
            {
                bytes = ProtectedData.Protect(bytes, null, DataProtectionScope.CurrentUser);
            }
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
            using (IsolatedStorageFileStream stream = store.OpenFile(fileName, FileMode.Create, FileAccess.Write))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        public static void Delete(string fileName)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
            {
                // Deleting a file that does not exist does nothing instead of throwing.
                if (store.FileExists(fileName))
                {
                    store.DeleteFile(fileName);
                }
            }
        }
    }
}
