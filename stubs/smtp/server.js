'use strict';
// Stand-in for the site's mail server (an outside SMTP host, port 587, STARTTLS + login).
// Listens on 127.0.0.1:587, offers STARTTLS with a self-signed cert for localhost (made by ./cert),
// accepts any AUTH PLAIN/LOGIN, and saves each message as received (raw RFC 822) to a .eml file
// named <UTC time>-<pid>-<seq>.eml, so the names are unique and sort by arrival.
//
// Settings: env var, or the same name as an argument (--key=FILE).
//   SMTP_KEY  / --key   TLS key   (default <repo>/.run/smtp/key.pem)
//   SMTP_CERT / --cert  TLS cert  (default <repo>/.run/smtp/cert.pem)
//   SMTP_DIR  / --dir   mail folder (default <repo>/.run/mail)
//   SMTP_HOST / --host  (default 127.0.0.1)   SMTP_PORT / --port  (default 587)
const fs = require('fs');
const path = require('path');
const { parseArgs } = require('util');
const { SMTPServer } = require('smtp-server');

const repo = path.resolve(__dirname, '..', '..');
const names = ['key', 'cert', 'dir', 'host', 'port'];
const { values: args } = parseArgs({ options: Object.fromEntries(names.map(n => [n, { type: 'string' }])) });
const opt = (n, dflt) => args[n] || process.env['SMTP_' + n.toUpperCase()] || dflt;

const keyFile = opt('key', path.join(repo, '.run/smtp/key.pem'));
const certFile = opt('cert', path.join(repo, '.run/smtp/cert.pem'));
const dir = path.resolve(opt('dir', path.join(repo, '.run/mail')));
const host = opt('host', '127.0.0.1');
const port = Number(opt('port', '587'));
fs.mkdirSync(dir, { recursive: true });

let seq = 0;
const fileName = () =>
  new Date().toISOString().replace(/[-:]/g, '').replace('.', '') + '-' + process.pid + '-' + String(++seq).padStart(6, '0') + '.eml';

const server = new SMTPServer({
  name: 'localhost',
  key: fs.readFileSync(keyFile),
  cert: fs.readFileSync(certFile),
  // Mono's SmtpClient does STARTTLS with TLS 1.0 only; OpenSSL 3 needs level 0 for its signatures.
  ciphers: 'DEFAULT:@SECLEVEL=0',
  authMethods: ['PLAIN', 'LOGIN'],
  disableReverseLookup: true,
  onAuth(auth, session, cb) { cb(null, { user: auth.username }); },
  onData(stream, session, cb) {
    const chunks = [];
    stream.on('data', c => chunks.push(c));
    stream.on('end', () => {
      const file = path.join(dir, fileName());
      try {
        fs.writeFileSync(file + '.tmp', Buffer.concat(chunks));
        fs.renameSync(file + '.tmp', file);
      } catch (err) { return cb(err); }
      const to = session.envelope.rcptTo.map(r => r.address).join(', ');
      console.log(`saved ${file} from ${session.envelope.mailFrom.address} to ${to}`);
      cb(null, 'Saved');
    });
  },
});
server.on('error', err => { console.error('smtp stub:', err.message); if (err.syscall === 'listen') process.exit(1); });
server.listen(port, host, () => console.log(`smtp stub on ${host}:${port}, mail to ${dir}`));
