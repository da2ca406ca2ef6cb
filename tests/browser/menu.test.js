// Starts the example site and uses its menus in headless Chromium, as a person would.
const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { spawn } = require('node:child_process');
const path = require('node:path');
const { chromium } = require('playwright-core');

const port = process.env.PORT || '8090';
const address = `http://127.0.0.1:${port}/Default.aspx`;
let server, browser;

before(async () => {
  server = spawn('bash', [path.join(__dirname, '../../example/start.sh')], {
    env: { ...process.env, PORT: port, SITE: `/tmp/easymenu-test-site-${port}` }, detached: true, stdio: 'inherit'
  });
  for (let i = 0; i < 120; i++) {
    try { if ((await fetch(address)).ok) break; } catch (e) { }
    await new Promise(r => setTimeout(r, 1000));
  }
  browser = await chromium.launch({
    executablePath: '/usr/bin/chromium',
    args: ['--no-sandbox', '--disable-gpu', '--no-first-run', '--disable-background-networking']
  });
});

after(async () => {
  if (browser) await browser.close();
  process.kill(-server.pid);
});

test('hovering shows the menu, its sub menu opens and the postback item runs its server handler', async () => {
  const page = await browser.newPage();
  await page.goto(address);
  assert.strictEqual(await page.isVisible('#MainMenu'), false);

  await page.hover('#MainTarget');
  await page.waitForSelector('#MainMenu', { state: 'visible' });
  const [menu, target] = await page.evaluate(() => ['MainMenu', 'MainTarget'].map(id => document.getElementById(id).getBoundingClientRect()));
  assert.deepStrictEqual([menu.left, menu.top], [target.left, target.bottom]);

  await page.hover('#more');
  assert.strictEqual(await page.getAttribute('#more td[data-em=c_c]', 'class'), 'easyMenuItemContentCellOver');
  await page.waitForSelector('#MoreMenu', { state: 'visible' });

  await page.click('#hello');
  await page.waitForSelector('#Result:has-text("The server ran Hello_Click")');
  await page.close();
});
