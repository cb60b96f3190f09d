// Starts the webdav-server library (npm) as the stand-in WebDAV server for the SELSANEX tests and example:
// in memory, on 127.0.0.1, Basic login.  Usage: node webdav.js [port] [user] [password]
const webdav = require('webdav-server').v2;

const port = Number(process.argv[2] || 1900);
const users = new webdav.SimpleUserManager();
const user = users.addUser(process.argv[3] || 'selsanex', process.argv[4] || 'geheim', false);
const privileges = new webdav.SimplePathPrivilegeManager();
privileges.setRights(user, '/', ['all']);

const server = new webdav.WebDAVServer({
    hostname: '127.0.0.1',
    port,
    requireAuthentification: true,
    httpAuthentication: new webdav.HTTPBasicAuthentication(users, 'SELSANEX'),
    privilegeManager: privileges
});
server.start(() => console.log('WebDAV server on http://127.0.0.1:' + port + '/'));
