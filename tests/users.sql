with recursive n(i) as (select 1 union all select i + 1 from n where i < 23)
insert into users select i, 'user' || i, 'user' || i || '@example.com', case when i % 2 then '2026-12-01' end from n;
