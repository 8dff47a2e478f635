using System;
using Expand.Core.Setting;

// Loads the server settings file given as the argument, adds a first site and the service account
// when the store has no site yet, saves, reloads and prints each site.
IServerSettingStore store = XmlServerSettingStore.Load(args[0]);
if (store.Sites.Count == 0) {
    store.Sites.Add(new XmlServerSiteSetting { Title = "Main", DatabaseLocation = "localhost", DatabaseName = "Main", DatabaseUsername = "bms", DatabasePassword = "db-password" });
    store.Service.AccountType = ServiceAccount.User;
    store.Service.AccountUsername = "bms-service";
    store.Service.AccountPlainPassword = "account-password";
}
store.Save();
foreach (var site in store.Reload().Sites) {
    Console.WriteLine($"{site.Title} {site.Guid} {site.ConnectionString}");
}
